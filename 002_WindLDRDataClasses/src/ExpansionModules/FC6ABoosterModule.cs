using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// An expansion interface (booster) module, after which further modules follow on the line.
    /// </summary>
    public class FC6ABoosterModule : IFC6AExpansionModule
    {
        private string fc6AExpansionModuleType;

        public FC6ABoosterModule(string moduleType)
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

        public FC6ABoosterModule DeepClone()
        {
            return new FC6ABoosterModule(this.fc6AExpansionModuleType);
        }
    }
}
