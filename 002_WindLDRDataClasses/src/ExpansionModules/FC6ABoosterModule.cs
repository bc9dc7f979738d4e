namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// An expansion interface (booster) module, after which further modules follow on the line.
    /// </summary>
    public class FC6ABoosterModule : FC6AExpansionModuleBase
    {
        public FC6ABoosterModule(string moduleType)
            : base(moduleType)
        {
        }

        public FC6ABoosterModule DeepClone()
        {
            return new FC6ABoosterModule(this.FC6AExpansionModuleType);
        }
    }
}
