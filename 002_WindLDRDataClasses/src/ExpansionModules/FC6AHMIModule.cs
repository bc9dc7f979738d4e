namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// The HMI module place at the start of the CPU line; an empty type when no HMI module is used.
    /// </summary>
    public class FC6AHMIModule : FC6AExpansionModuleBase
    {
        public FC6AHMIModule(string moduleType)
            : base(moduleType)
        {
        }

        public FC6AHMIModule DeepClone()
        {
            return new FC6AHMIModule(this.FC6AExpansionModuleType);
        }
    }
}
