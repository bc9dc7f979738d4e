/*
 * Models a safety relay expansion module that carries only its module type, so DeepClone builds
 * the copy from that type alone.
 */
namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// A safety relay expansion module.
    /// </summary>
    public class FC6ASafetyRelayModule : FC6AExpansionModuleBase
    {
        public FC6ASafetyRelayModule(string moduleType)
            : base(moduleType)
        {
        }

        public FC6ASafetyRelayModule DeepClone()
        {
            return new FC6ASafetyRelayModule(this.FC6AExpansionModuleType);
        }
    }
}
