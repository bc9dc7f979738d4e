/*
 * Stores the model name that each module subclass passes up. The constructor is protected, so only
 * subclasses create instances, and the setter lets the name change afterwards.
 */
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// What every FC6A module class holds: its model name.
    /// </summary>
    public abstract class FC6AExpansionModuleBase : IFC6AExpansionModule
    {
        private string fc6AExpansionModuleType;

        protected FC6AExpansionModuleBase(string moduleType)
        {
            // The name is stored as given, and an empty or null name is accepted.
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
    }
}
