/*
 * Only the model name is kept, in the base class, so DeepClone just builds a new instance from
 * that name.
 */
namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// A serial communication expansion module.
    /// </summary>
    public class FC6ACommunicationModule : FC6AExpansionModuleBase
    {
        public FC6ACommunicationModule(string moduleType)
            : base(moduleType)
        {
        }

        public FC6ACommunicationModule DeepClone()
        {
            return new FC6ACommunicationModule(this.FC6AExpansionModuleType);
        }
    }
}
