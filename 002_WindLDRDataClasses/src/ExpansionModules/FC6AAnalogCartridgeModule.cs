namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// A cartridge in one of the cartridge slots.
    /// </summary>
    public class FC6AAnalogCartridgeModule : FC6AExpansionModuleBase
    {
        public FC6AAnalogCartridgeModule(string moduleType)
            : base(moduleType)
        {
        }
    }
}
