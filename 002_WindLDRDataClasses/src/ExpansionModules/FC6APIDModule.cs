/*
 * Holds a PID expansion module's type name and its temperature control blocks. The blocks start as
 * a new TemperatureModuleBlocks and can be replaced through PIDModuleBlock; DeepClone copies both.
 */
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// A PID (temperature control) expansion module, with its start operands and control blocks.
    /// </summary>
    public class FC6APIDModule : FC6AExpansionModuleBase
    {
        private ITemperatureModuleBlocks pidModuleBlock = new TemperatureModuleBlocks();

        public FC6APIDModule(string moduleType)
            : base(moduleType)
        {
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
            FC6APIDModule clone = new FC6APIDModule(this.FC6AExpansionModuleType);
            // The copy gets the result of the blocks' own DeepClone instead of a reference to this
            // module's blocks.
            clone.pidModuleBlock = this.pidModuleBlock.DeepClone();
            return clone;
        }
    }
}
