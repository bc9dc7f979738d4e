namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// An expansion interface master or slave module, which connects the lines of modules.
    /// </summary>
    public class FC6AConnectionModule : FC6AExpansionModuleBase
    {
        public FC6AConnectionModule(string moduleType)
            : base(moduleType)
        {
        }

        public FC6AConnectionModule DeepClone()
        {
            return new FC6AConnectionModule(this.FC6AExpansionModuleType);
        }
    }
}
