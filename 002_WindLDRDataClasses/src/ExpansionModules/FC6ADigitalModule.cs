/*
 * Beyond the base class's model name the module has no state of its own, so DeepClone copies only
 * that name into a new object.
 */
namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// A digital I/O expansion module.
    /// </summary>
    public class FC6ADigitalModule : FC6AExpansionModuleBase
    {
        public FC6ADigitalModule(string moduleType)
            : base(moduleType)
        {
        }

        public FC6ADigitalModule DeepClone()
        {
            return new FC6ADigitalModule(this.FC6AExpansionModuleType);
        }
    }
}
