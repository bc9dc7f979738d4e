using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// A PID (temperature control) expansion module, with its start operands and control blocks.
    /// </summary>
    public class FC6APIDModule : IFC6AExpansionModule
    {
        private string fc6AExpansionModuleType;
        private ITemperatureModuleBlocks pidModuleBlock = new TemperatureModuleBlocks();

        public FC6APIDModule(string moduleType)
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

        public ITemperatureModuleBlocks PIDModuleBlock
        {
            get
            {
                return this.pidModuleBlock;
            }
            set
            {
                this.pidModuleBlock = value;
            }
        }

        public FC6APIDModule DeepClone()
        {
            FC6APIDModule clone = new FC6APIDModule(this.fc6AExpansionModuleType);
            clone.pidModuleBlock = this.pidModuleBlock.DeepClone();
            return clone;
        }
    }
}
