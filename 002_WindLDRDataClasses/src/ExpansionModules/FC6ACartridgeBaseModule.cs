namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// The cartridge base module, which carries cartridge slots in front of the CPU.
    /// </summary>
    public class FC6ACartridgeBaseModule : FC6AExpansionModuleBase
    {
        public FC6ACartridgeBaseModule(string moduleType)
            : base(moduleType)
        {
        }

        public FC6ACartridgeBaseModule DeepClone()
        {
            return new FC6ACartridgeBaseModule(this.FC6AExpansionModuleType);
        }
    }
}
