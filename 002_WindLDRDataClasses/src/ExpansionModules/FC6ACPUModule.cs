namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// The CPU module of an FC6A configuration; its type is the CPU model name.
    /// </summary>
    public class FC6ACPUModule : FC6AExpansionModuleBase
    {
        public FC6ACPUModule(string moduleType)
            : base(moduleType)
        {
        }

        public FC6ACPUModule DeepClone()
        {
            return new FC6ACPUModule(this.FC6AExpansionModuleType);
        }
    }
}
